#!/usr/bin/env bash
# Starts IMHandler.exe with the stand-ins it needs: bash stubs/start-imhandler.sh <switches>
# Builds it if needed; runs it under Xvfb with MONO_IOMAP=all, stubs/ (explorer.exe) on PATH, the document store in
# IMANAGE_STORE and the practice database stand-in (stubs/SqlServer) listening on 127.0.0.1:1433 as dbserver.example.
set -e
root="$(cd "$(dirname "$0")/.." && pwd)"
exe="$root/src/IMHandler/bin/Debug/net48/IMHandler.exe" sql="$root/stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll"
[ -f "$exe" ] || dotnet build "$root/src/IMHandler/IMHandler.csproj" -v q -nologo >&2
[ -f "$sql" ] || dotnet build "$root/stubs/SqlServer/SqlServer.csproj" -v q -nologo >&2
grep -q '[[:space:]]dbserver\.example\b' /etc/hosts || echo '127.0.0.1 dbserver.example' >> /etc/hosts
if ! (: </dev/tcp/127.0.0.1/1433) 2>/dev/null; then
  nohup dotnet "$sql" > "${TMPDIR:-/tmp}/sqlserver-standin.log" 2>&1 &
  for i in $(seq 100); do (: </dev/tcp/127.0.0.1/1433) 2>/dev/null && break; sleep 0.2; done
fi
export MONO_IOMAP=all PATH="$root/stubs:$PATH" IMANAGE_STORE="${IMANAGE_STORE:-${TMPDIR:-/tmp}/IManageStore}"
exec xvfb-run -a mono "$exe" "$@"
