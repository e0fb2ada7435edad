#!/usr/bin/env bash
# Builds everything, serves the site as start.sh does (on PORT, 8080 by default), runs the tests
# against it and stops the site again.
set -euo pipefail
cd "$(dirname "$0")"
export PORT=${PORT:-8080}
dotnet build -nologo -v q tests
./start.sh &
trap 'kill $!; wait $!' EXIT
for try in $(seq 120); do
  curl -sf -o /dev/null "http://127.0.0.1:$PORT/Default.aspx" && break
  kill -0 $! && sleep 1
done
dotnet test --no-build tests
