#!/usr/bin/env bash
# Starts the tool against the RTU stand-in: builds the program and ptyshim.so, makes a
# pseudo-terminal pair with socat, runs device.py on the device's end and ConfigTool on the
# tool's end (under xvfb-run -a when there is no display). Closing the window ends the rest.
set -eu
here=$(cd "$(dirname "$0")" && pwd)
root=$(dirname "$here")
dotnet build "$root/ConfigTool/ConfigTool.csproj" -nologo -v q
make -s -C "$here"
run=$(mktemp -d)
pids=
trap 'kill $pids 2>/dev/null; rm -rf "$run"' EXIT
socat pty,raw,echo=0,link="$run/tool" pty,raw,echo=0,link="$run/device" &
pids=$!
while [ ! -e "$run/tool" ] || [ ! -e "$run/device" ]; do sleep 0.1; done
python3 "$here/device.py" "$run/device" "$here/data" &
pids="$pids $!"
command -v xdg-open >/dev/null || PATH="$here/bin:$PATH"
xvfb=
[ -n "${DISPLAY:-}" ] || xvfb="xvfb-run -a"
cd "$root"
LD_PRELOAD="$here/obj/ptyshim.so" $xvfb mono "$root/ConfigTool/bin/Debug/net48/ConfigTool.exe" "$run/tool"
