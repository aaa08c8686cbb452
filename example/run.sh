#!/usr/bin/env bash
# Builds the EC.API stand-in and the example, runs the example against the stand-in on a loopback
# port (ECAPI_PORT, 8731 by default), then stops the stand-in.
set -euo pipefail
cd "$(dirname "$0")/.."

dotnet build stubs/ECApiStub -nologo -v q
dotnet build example -nologo -v q

port=${ECAPI_PORT:-8731}
url="http://127.0.0.1:$port/"
mono stubs/ECApiStub/bin/Debug/net48/ECApiStub.exe "$url" &
pid=$!
trap 'kill "$pid"' EXIT

for _ in $(seq 50); do
  (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null && break
  sleep 0.2
done

mono example/bin/Debug/net48/Example.exe "$url"
