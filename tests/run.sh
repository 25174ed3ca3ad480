#!/usr/bin/env bash
# Builds the solution and the stand-ins, starts the stand-ins on loopback, runs every test under Xvfb
# (the library shows its errors in message boxes), then stops the stand-ins.
# Arguments go on to dotnet test, e.g. tests/run.sh --filter FullyQualifiedName~Vendor
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
dotnet build stubs -o stubs/bin/run -v q -nologo
dotnet build BettingClient.sln -v q -nologo
dotnet stubs/bin/run/Stubs.dll &
stubs=$!
trap 'kill $stubs 2>/dev/null' EXIT
for _ in $(seq 50); do
  curl -s -o /dev/null http://127.0.0.1:5080/admin/captcha/jx && break
  sleep 0.2
done
xvfb-run -a dotnet test BettingClient.sln --no-build "$@"
