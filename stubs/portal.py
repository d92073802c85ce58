#!/usr/bin/env python3
"""Stand-in for the web portal (an outside host): an HTTPS server for the portal's and the
download site's names, mapped to this machine by setup.sh.

POST <path>  a reply posted by the plug-in; it is recorded under <path>. A GetVersion reply
             (Action 1) is answered with the LogInInformation set for <path> (or the default
             file given on the command line), any other reply with {}.
PUT <path>   sets the LogInInformation JSON that <path> answers with.
GET <path>   the replies recorded under <path>, as a JSON list.
GET /DominioWeb/dominioweb_plugin_setup.exe  the installer stand-in; each host that asked
             for it is listed by GET /downloads.

Usage: portal.py CERT KEY INSTALLER [DEFAULT_ANSWER_JSON]
"""
import json, ssl, sys, threading
from http.server import ThreadingHTTPServer, BaseHTTPRequestHandler

cert, key, installer = sys.argv[1:4]
default_answer = open(sys.argv[4]).read() if len(sys.argv) > 4 else "{}"
answers, replies, downloads = {}, {}, []
lock = threading.Lock()


class Portal(BaseHTTPRequestHandler):
    def body(self):
        return self.rfile.read(int(self.headers.get("Content-Length") or 0)).decode("utf-8-sig")

    def send(self, status, data, kind="application/json"):
        self.send_response(status)
        self.send_header("Content-Type", kind)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_PUT(self):
        with lock:
            answers[self.path] = self.body()
        self.send(200, b"{}")

    def do_POST(self):
        text = self.body()
        with lock:
            replies.setdefault(self.path, []).append(json.loads(text))
            answer = answers.get(self.path, default_answer) if json.loads(text).get("Action") == 1 else "{}"
        print("reply", self.headers.get("Host"), self.path, text, flush=True)
        self.send(200, answer.encode())

    def do_GET(self):
        if self.path.endswith("dominioweb_plugin_setup.exe"):
            with lock:
                downloads.append(self.headers.get("Host"))
            with open(installer, "rb") as f:
                return self.send(200, f.read(), "application/octet-stream")
        with lock:
            data = downloads if self.path == "/downloads" else replies.get(self.path, [])
            self.send(200, json.dumps(data).encode())


server = ThreadingHTTPServer(("127.0.0.1", 443), Portal)
context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
context.load_cert_chain(cert, key)
server.socket = context.wrap_socket(server.socket, server_side=True)
server.serve_forever()
