/* Install glue for the monitor, not a stand-in. Mono names a process after its executable
   file, so setup.sh bundles the monitor (mkbundle) into a native executable named TorteRa; the
   bundle reads TorteRa.exe.config from its working directory. Installed as TorteRa.exe, this
   launcher changes to the bundle's folder and runs the bundle there with the same arguments. */
#include <libgen.h>
#include <limits.h>
#include <stdio.h>
#include <unistd.h>

int main(int argc, char **argv)
{
    char path[PATH_MAX], folder[PATH_MAX + 8], bundle[PATH_MAX + 16];
    ssize_t length = readlink("/proc/self/exe", path, sizeof path - 1);
    if (length < 0)
        return 1;
    path[length] = '\0';
    snprintf(folder, sizeof folder, "%s/bundle", dirname(path));
    snprintf(bundle, sizeof bundle, "%s/TorteRa", folder);
    if (chdir(folder) != 0)
        return 1;
    /* argv[0] names the bundle too, as Mono reads the process name from both. */
    argv[0] = bundle;
    execv(bundle, argv);
    return 1;
}
