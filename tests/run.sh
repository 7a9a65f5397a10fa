#!/usr/bin/env bash
# Serves tests/site with the example's host (host.sh), waits until every page answers 200
# (each is compiled on its first request), then runs the browser tests with node's test runner.
set -e
cd "$(dirname "$0")/.."
port=${TEST_PORT:-8181}
bash host.sh tests/site "$port" &
host=$!
trap 'rc=$?; kill $host 2>/dev/null; wait $host 2>/dev/null || true; exit $rc' EXIT
for page in Vertical Horizontal Two Ajax Part; do
  for i in $(seq 180); do
    [ "$(curl -s -o /dev/null -w '%{http_code}' "http://127.0.0.1:$port/$page.aspx")" = 200 ] && break
    kill -0 $host 2>/dev/null || exit 1
    sleep 1
  done
done
BASE_URL="http://127.0.0.1:$port/" node --test tests/*.test.js
