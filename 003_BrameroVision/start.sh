#!/bin/bash
# Builds 003, starts the SQL Server stand-in with db/ loaded (port 1433) and the web host on 003's web root (port 8003).
set -e
cd "$(dirname "$0")/.."
dotnet build stubs/WebHost/WebHost.csproj -v q -nologo
dotnet build 003_BrameroVision/003_BrameroVision.csproj -v q -nologo
bash stubs/SqlServer/start.sh 1433
mono stubs/WebHost/bin/Debug/net48/WebHost.exe 003_BrameroVision/src 8003 & WEB=$!
trap 'kill $WEB' EXIT
echo "Open: http://127.0.0.1:8003/login.aspx (Ctrl+C stops)"
wait
