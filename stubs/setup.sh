#!/usr/bin/env bash
# Sets up and starts the stand-ins (run as root, after the build): maps the portal's and the
# download site's names and the national reference host to this machine, makes and trusts a
# self-signed certificate for the portal's names, compiles the program stand-ins (recorder.c,
# Recorder.cs), puts them and the monitor's build (bundled by mkbundle into a native program,
# so that Process.GetProcessesByName finds it by name under Mono) where the plug-in starts
# them, points the monitor at the Datadog intake stand-in, registers the remote-session client
# stand-in in Mono's registry, and starts the portal stand-in (HTTPS, 127.0.0.1:443), the
# intake stand-in (HTTP, 127.0.0.1:8282, API key "stub-key") and tinyproxy (127.0.0.1:8888).
set -euo pipefail
cd "$(dirname "$0")"
out=$PWD/out
mkdir -p "$out"
names="portal-local.example www.portal.example download.vendor.example download-demo.vendor.example"
grep -q "portal-local.example" /etc/hosts || printf '\n127.0.0.1 %s\n' "$names" >> /etc/hosts
grep -q "www.google.com.br" /etc/hosts || printf '\n127.0.0.1 www.google.com.br\n' >> /etc/hosts

if [ ! -f "$out/portal.crt" ]; then
  openssl req -x509 -newkey rsa:2048 -nodes -days 365 -subj "/CN=portal-local.example" \
    -addext "subjectAltName=$(printf 'DNS:%s,' $names | sed 's/,$//')" \
    -keyout "$out/portal.key" -out "$out/portal.crt" 2>/dev/null
fi
if ! cmp -s "$out/portal.crt" /usr/local/share/ca-certificates/plugin-stubs.crt; then
  cp "$out/portal.crt" /usr/local/share/ca-certificates/plugin-stubs.crt
  update-ca-certificates >/dev/null
  cert-sync --quiet /etc/ssl/certs/ca-certificates.crt
fi

# The program stand-ins: the session client and the keep-alive program (recorder.c), the
# installer (Recorder.cs).
plugin="/Domínio Web Plugin"
mkdir -p "$plugin/RalnoTia" "$plugin/TorteRa" "$out/client"
rm -f "$plugin/RalnoTia/RalnoTia.exe" "$plugin/TorteRa/TorteRa.exe" "$out/client/SessionClient.exe"
gcc -o "$out/client/SessionClient.exe" recorder.c
cp "$out/client/SessionClient.exe" "$plugin/RalnoTia/RalnoTia.exe"
mcs -nologo -out:"$out/dominioweb_plugin_setup.exe" Recorder.cs
# The session client stand-in, registered where both programs look it up (Mono keeps its
# registry in files under /etc/mono/registry).
csharp -e "Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Registry64).CreateSubKey(@\"SOFTWARE\WOW6432Node\GraphOn\AppController\").SetValue(\"Client\", \"$out/client/SessionClient.exe\");"

# The monitor, as the plug-in's installer would place it, with its config pointed at the intake
# stand-in: bundled by mkbundle into a native TorteRa (so that Process.GetProcessesByName finds
# it by name under Mono), started by launcher.c as TorteRa.exe.
build=../002_TorteRa/src/bin/Release/net48
rm -rf "$plugin/TorteRa/bundle" && mkdir -p "$plugin/TorteRa/bundle"
sed 's|key="dataDogLogIntakeUrl" value="[^"]*"|key="dataDogLogIntakeUrl" value="http://127.0.0.1:8282/api/v2/logs"|; s|key="dataDogApiKey" value=""|key="dataDogApiKey" value="stub-key"|' \
  "$build/TorteRa.exe.config" > "$plugin/TorteRa/bundle/TorteRa.exe.config"
(cd "$build" && mkbundle --simple --deps -L . -L /usr/lib/mono/4.5 --machine-config /etc/mono/4.5/machine.config \
  --config /etc/mono/config -o "$plugin/TorteRa/bundle/TorteRa" TorteRa.exe *.dll >/dev/null)
gcc -o "$plugin/TorteRa/TorteRa.exe" launcher.c

# The servers, started anew.
pkill -f "stubs/portal.py" || true
pkill -f "stubs/intake.py" || true
pkill -x tinyproxy || true
while pgrep -f "stubs/(portal|intake).py" > /dev/null || pgrep -x tinyproxy > /dev/null; do sleep 0.2; done
nohup python3 "$PWD/intake.py" 8282 stub-key "$out/intake.log" > "$out/intake.out" 2>&1 &
nohup python3 "$PWD/portal.py" "$out/portal.crt" "$out/portal.key" "$out/dominioweb_plugin_setup.exe" "$PWD/answer.json" > "$out/portal.log" 2>&1 &
printf 'Port 8888\nListen 127.0.0.1\nTimeout 60\nAllow 127.0.0.1\nConnectPort 443\nLogFile "%s"\nLogLevel Connect\n' "$out/tinyproxy.log" > "$out/tinyproxy.conf"
tinyproxy -c "$out/tinyproxy.conf"
for i in $(seq 50); do
  curl -s -o /dev/null https://portal-local.example/ready && curl -s -o /dev/null -x http://127.0.0.1:8888 https://portal-local.example/ready && exit 0
  sleep 0.2
done
echo "portal stand-in or tinyproxy did not start" >&2
exit 1
