#!/usr/bin/env bash
# Builds CWHR and starts it under Mono with the sample database, beside the document server stand-in.
set -e
cd "$(dirname "$0")"
dotnet build src/CWHR.csproj -c Release -nologo -v q
python3 stubs/docserver.py 8787 &
server=$!
trap 'kill $server' EXIT
MONO_IOMAP=all mono src/bin/Release/net48/CWHR.exe
