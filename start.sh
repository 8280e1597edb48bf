#!/usr/bin/env bash
# Builds and starts the program from its output folder, with the stand-ins of stubs/: the document
# server (127.0.0.1:4600) and, on PATH, the docker and pdftopng.exe commands. Without a display it
# runs under Xvfb.
set -e
root="$(cd "$(dirname "$0")" && pwd)"
dotnet build "$root/src/View/View.csproj" -nologo -v q
export PATH="$root/stubs/bin:$PATH" MONO_IOMAP=all FONTCONFIG_FILE=/etc/fonts/fonts.conf
if ! (exec 3<>/dev/tcp/127.0.0.1/4600) 2>/dev/null; then
    python3 "$root/stubs/server/docserver.py" 4600 &
    server=$!
    trap 'kill $server' EXIT
fi
cd "$root/src/View/bin/Debug/net48"
if [ -n "$DISPLAY" ]; then
    mono View.exe
else
    xvfb-run -a -s "-screen 0 1366x768x24" mono View.exe
fi
