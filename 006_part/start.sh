#!/bin/bash
# Builds 006, starts the SQL Server stand-in with db/ loaded (port 1433) and the web host on 006's web root (port 8006).
set -e
cd "$(dirname "$0")/.."
dotnet build stubs/WebHost/WebHost.csproj -v q -nologo
dotnet build 006_part/006_part.csproj -v q -nologo
bash stubs/SqlServer/start.sh 1433
mono stubs/WebHost/bin/Debug/net48/WebHost.exe 006_part/src 8006 & WEB=$!
trap 'kill $WEB' EXIT
echo "Services: http://127.0.0.1:8006/web-data.asmx, web-data.shop.asmx, web-data.vision.asmx (Ctrl+C stops)"
wait
