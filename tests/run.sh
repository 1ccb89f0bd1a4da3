#!/bin/bash
# Builds, starts the licence server stand-in, runs all tests with the licence URL pointed at it
# through http_proxy (set only for the test step, never for restore), then stops the stand-in.
cd "$(dirname "$0")/.." || exit 1
dotnet build tests || exit 1
python3 stubs/licence_server.py 18765 &
server=$!
http_proxy=http://127.0.0.1:18765 xvfb-run -a dotnet test tests --no-build
status=$?
kill "$server"
exit "$status"
