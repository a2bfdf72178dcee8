#!/usr/bin/env bash
# Builds the site and its tests, serves the site on 127.0.0.1:8181 with start.sh, and runs the tests
# (the page tests over HTTP against that site, the service tests against a fresh database of their own).
set -e
cd "$(dirname "$0")"
dotnet build tests/Army_Management_System.Tests -v q
bash start.sh 8181 > /tmp/army-management-system-test-site.log 2>&1 &
site=$!
trap 'kill $site' EXIT
for i in $(seq 60); do curl -s -o /dev/null http://127.0.0.1:8181/ && break; sleep 1; done
dotnet test tests/Army_Management_System.Tests --no-build
