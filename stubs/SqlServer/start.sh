#!/usr/bin/env bash
# Stand-in for SQL Server: builds stubs/SqlServer, starts it on 127.0.0.1 with db/*.sql loaded, waits for its port.
# Usage: bash stubs/SqlServer/start.sh [port]   (default 1433)
set -e
port="${1:-1433}"
here="$(cd "$(dirname "$0")" && pwd)"
root="$(cd "$here/../.." && pwd)"
log="/tmp/sqlserver-stub-$port.log"
pidfile="/tmp/sqlserver-stub-$port.pid"

dotnet build "$here/SqlServer.csproj" -c Release -nologo -v q >/tmp/sqlserver-stub-build.log 2>&1 || { cat /tmp/sqlserver-stub-build.log >&2; exit 1; }

# A previous instance started by this script on the same port is stopped first.
if [ -f "$pidfile" ] && kill -0 "$(cat "$pidfile")" 2>/dev/null; then kill "$(cat "$pidfile")"; sleep 1; fi

if (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; then echo "port $port is already in use" >&2; exit 1; fi

nohup dotnet "$here/bin/Release/net10.0/SqlServer.dll" "$port" --load "$root/db" >"$log" 2>&1 &
echo $! >"$pidfile"

for _ in $(seq 1 240); do
  if (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; then
    grep -E "^loaded|: batch [0-9]+:" "$log" >&2 || true
    echo "SQL Server stand-in listening on 127.0.0.1:$port (pid $(cat "$pidfile"), log $log)"
    exit 0
  fi
  if ! kill -0 "$(cat "$pidfile")" 2>/dev/null; then cat "$log" >&2; echo "SQL Server stand-in failed to start" >&2; exit 1; fi
  sleep 0.5
done
echo "SQL Server stand-in did not open port $port in time (log $log)" >&2
exit 1
