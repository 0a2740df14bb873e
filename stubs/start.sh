#!/usr/bin/env bash
# Starts WinIdentityInspector against the stand-ins: builds it when needed, starts the HIBP API
# stand-in, the licence server stand-in and the Sentry stand-in on loopback ports, points the
# built program's settings at them, runs it with mono and stops the stand-ins when it ends.
# Ports: HIBP_PORT (default 18431), LICENSE_PORT (default 18432) and SENTRY_PORT (default 18433).
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
exe="$root/src/bin/Debug/net48/WinIdentityInspector.exe"
hibp_port=${HIBP_PORT:-18431}
license_port=${LICENSE_PORT:-18432}
sentry_port=${SENTRY_PORT:-18433}

if [ ! -f "$exe" ] || [ -n "$(find "$root/src" "$root/stubs/Guna.UI2.WinForms" -newer "$exe" -type f -not -path '*/bin/*' -not -path '*/obj/*' | head -1)" ]; then
  dotnet build "$root/src"
fi

pids=()
trap 'kill "${pids[@]}" 2>/dev/null || true' EXIT
python3 "$root/stubs/hibp_api.py" "$hibp_port" & pids+=($!)
python3 "$root/stubs/license_api.py" "$license_port" & pids+=($!)
python3 "$root/stubs/sentry_api.py" "$sentry_port" & pids+=($!)
for port in "$hibp_port" "$license_port" "$sentry_port"; do
  for _ in $(seq 50); do
    (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null && break
    sleep 0.1
  done
done

sed -i -E \
  -e "s|(key=\"HibpApiBaseUrl\" value=\")[^\"]*|\1http://127.0.0.1:$hibp_port|" \
  -e "s|(key=\"LicenseApiUrl\" value=\")[^\"]*|\1http://127.0.0.1:$license_port|" \
  -e "s|(key=\"SentryDsn\" value=\")[^\"]*|\1http://public@127.0.0.1:$sentry_port/4|" \
  "$exe.config"

mono "$exe"
