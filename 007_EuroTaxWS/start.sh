#!/bin/bash
# Builds 007, starts the Eurotax stand-in (port 8071) and the web host on 007's web root (port 8007).
set -e
cd "$(dirname "$0")/.."
dotnet build stubs/WebHost/WebHost.csproj -v q -nologo
dotnet build stubs/EurotaxService/EurotaxService.csproj -v q -nologo
dotnet build 007_EuroTaxWS/007_EuroTaxWS.csproj -v q -nologo
HOST=stubs/WebHost/bin/Debug/net48/WebHost.exe
mono $HOST stubs/EurotaxService/www 8071 & ETG=$!
mono $HOST 007_EuroTaxWS/src 8007 & WEB=$!
trap 'kill $ETG $WEB' EXIT
echo "Open: http://127.0.0.1:8007/EuroTaxShort.aspx?TYPE=4001&MILE=90000&RDATE=2018-03-15&PDATE=2024-06-15 (Ctrl+C stops)"
wait
