#!/usr/bin/env bash
# Builds the SQL Server stand-in, starts it on 127.0.0.1:14330 for the test run, runs the tests, stops it.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build stubs/SqlServer -v q -nologo
dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll 14330 src/Solvevex_Test.sql &
standin=$!
trap 'kill $standin' EXIT
for i in $(seq 100); do (echo > /dev/tcp/127.0.0.1/14330) 2>/dev/null && break; sleep 0.2; done
kill -0 $standin
dotnet test tests
