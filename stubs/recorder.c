/* Stand-in for the remote-session client and the keep-alive program (RalnoTia), outside
   programs that the plug-in starts. It is native so that Process.GetProcessesByName finds it
   by its file name under Mono. It appends its name and arguments to $STUB_RECORD (else
   /tmp/stub-record.log) and keeps running for $STUB_SECONDS seconds (300 by default). */
#include <stdio.h>
#include <stdlib.h>
#include <unistd.h>

int main(int argc, char **argv)
{
    const char *record = getenv("STUB_RECORD");
    const char *seconds = getenv("STUB_SECONDS");
    FILE *file = fopen(record ? record : "/tmp/stub-record.log", "a");
    if (file) {
        for (int i = 0; i < argc; i++)
            fprintf(file, i ? " %s" : "%s", argv[i]);
        fputc('\n', file);
        fclose(file);
    }
    sleep(seconds ? atoi(seconds) : 300);
    return 0;
}
