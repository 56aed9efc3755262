#!/bin/bash
# Builds the program and runs all tests against a fresh database gastro_test made from src/schema.sql.
cd "$(dirname "$0")"
. ./setup.sh
dotnet test tests/GastroSystem.Tests.csproj --logger "console;verbosity=normal" 2>&1 | tee /tmp/gastro-test.log
vysledek=${PIPESTATUS[0]}
prosly=$(grep -oP '^\s+Passed:\s+\K\d+' /tmp/gastro-test.log || echo 0)
selhaly=$(grep -oP '^\s+Failed:\s+\K\d+' /tmp/gastro-test.log || echo 0)
echo "$prosly passed, $selhaly failed"
exit "$vysledek"
