#!/usr/bin/env bash
# Installs what is missing, starts MariaDB, the PDF printer (CUPS) and Xvfb, builds Drarivel and runs its tests.
set -e
cd "$(dirname "$0")/.."
need=""
for p in mono-complete xvfb xauth openbox mariadb-server cups printer-driver-cups-pdf poppler-utils; do
    dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"
done
if [ -n "$need" ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need >/dev/null
fi
bash db/start-mariadb.sh
pgrep -x cupsd >/dev/null || cupsd
for i in $(seq 1 20); do lpstat -r >/dev/null 2>&1 && break; sleep 1; done
lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd -E
lpadmin -d PDF
dotnet build Drarivel.sln
# the stand-in for http://ifconfig.me/ip (stubs/IfconfigMe), reached through http_proxy as in the README's start
mono stubs/IfconfigMe/bin/Debug/net48/Stub.IfconfigMe.exe 8081 >/dev/null 2>&1 &
trap "kill $! 2>/dev/null || true" EXIT
export http_proxy=http://127.0.0.1:8081
if [ -n "$DISPLAY" ]; then
    dotnet test tests/Drarivel.Tests/Drarivel.Tests.csproj --no-build
else
    # a window manager on the display, as on a user's desktop: Mono's SendKeys (the calculator's keys) needs one
    xvfb-run -a -s "-screen 0 1600x1000x24" bash -c 'openbox & dotnet test tests/Drarivel.Tests/Drarivel.Tests.csproj --no-build'
fi
