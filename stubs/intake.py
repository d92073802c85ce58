#!/usr/bin/env python3
"""Stand-in for Datadog's HTTP log intake (an outside service): an HTTP server on 127.0.0.1.
A POST must carry the DD-API-KEY header with the key given here, else it is refused with 403;
each accepted body is appended as one line to the record file and answered with 202.

Usage: intake.py PORT API_KEY RECORD_FILE
"""
import sys
from http.server import ThreadingHTTPServer, BaseHTTPRequestHandler

port, api_key, record = int(sys.argv[1]), sys.argv[2], sys.argv[3]


class Intake(BaseHTTPRequestHandler):
    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length") or 0)).decode("utf-8-sig")
        if self.headers.get("DD-API-KEY") != api_key:
            self.send_response(403)
        else:
            with open(record, "a") as f:
                f.write(body.replace("\n", " ") + "\n")
            self.send_response(202)
        self.send_header("Content-Length", "0")
        self.end_headers()


ThreadingHTTPServer(("127.0.0.1", port), Intake).serve_forever()
