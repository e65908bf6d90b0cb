#!/usr/bin/env bash
# Starts the older SelvoRia client under Mono against the stand-ins: the portal stand-in (portal.py)
# on 127.0.0.1 for the client's PortalUrl setting (written into SelvoRia.exe.config beside the program),
# and this folder on PATH for rasdial.exe. The window needs an X display (or: xvfb-run -a).
# Usage: stubs/start-classic.sh [program.exe [arguments]]
#   program.exe: default the client's build (dotnet build SelvoRia/classic/SelvoRia.Classic.csproj).
set -euo pipefail
stubs="$(cd "$(dirname "$0")" && pwd)"
program="${1:-$stubs/../SelvoRia/classic/bin/Debug/net48/SelvoRia.exe}"
shift || true
exec 3< <(exec python3 "$stubs/portal.py")
portal=$!
trap 'kill $portal' EXIT
read -r url <&3
sed -i "/name=\"PortalUrl\"/,/<\/setting>/ s#<value>[^<]*</value>#<value>$url</value>#" "$(dirname "$program")/SelvoRia.exe.config"
PATH="$stubs:$PATH" mono "$program" "$@"
