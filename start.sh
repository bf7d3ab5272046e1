#!/usr/bin/env bash
# Builds the program and the stand-in site, serves the site on 127.0.0.1 and opens the program
# pointed at it; the site stops when the program closes.
set -e
cd "$(dirname "$0")"
port=${PORT:-8765}
dotnet build stubs/Site/Site.csproj -nologo -v q
dotnet build src/Obsalin.csproj -nologo -v q
mono stubs/Site/bin/Debug/net48/Site.exe "http://127.0.0.1:$port/" stubs/Site/site.json &
trap "kill $!" EXIT
mono src/bin/Debug/net48/Obsalin.exe "http://127.0.0.1:$port"
