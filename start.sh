#!/bin/bash
# Builds and starts the program; the database gastro is created from src/schema.sql when absent.
cd "$(dirname "$0")"
. ./setup.sh
if [ -z "$(psql -h localhost -U gastro -d postgres -qtAc "SELECT 1 FROM pg_database WHERE datname = 'gastro'")" ]; then
  psql -h localhost -U gastro -d postgres -qc "CREATE DATABASE gastro"
  psql -h localhost -U gastro -d gastro -q -v ON_ERROR_STOP=1 -f src/schema.sql
fi
dotnet build src/GastroSystem.csproj -v q -nologo
exec mono src/bin/Debug/net48/GastroSystem.exe
