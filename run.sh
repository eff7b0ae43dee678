#!/usr/bin/env bash
# ./run.sh test   builds everything, starts PostgreSQL and the SQL Server stand-in, runs the tests under Mono
# ./run.sh start  starts PostgreSQL and the SQL Server stand-in if they aren't running, then the program
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all

start_postgres() {
  if ! pg_lsclusters -h 2>/dev/null | grep -q online; then
    pg_lsclusters -h | grep -q . || pg_createcluster 15 main >/dev/null
    pg_ctlcluster "$(pg_lsclusters -h | awk 'NR==1{print $1}')" main start
  fi
  su postgres -c "psql -qc \"alter user postgres password 'postgres'\"" >/dev/null
}

# $1 database, $2 port, $3 "fresh" to load the schema anew
start_database() {
  local db=$1 port=$2
  if [ "${3:-}" = fresh ]; then
    pkill -f "SqlServerStandIn.dll $port " || true
    su postgres -c "dropdb --force --if-exists $db" >/dev/null 2>&1
  fi
  if ! su postgres -c "psql -Atc \"select 1 from pg_database where datname='$db'\"" | grep -q 1; then
    su postgres -c "createdb $db"
    su postgres -c "psql -q -v ON_ERROR_STOP=1 -d $db" < 002_Medical/Database/schema.sql >/dev/null
  fi
  if ! (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null; then
    dotnet build stubs/SqlServer/SqlServerStandIn.csproj -v q -nologo >/dev/null
    nohup dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServerStandIn.dll "$port" \
      "Host=127.0.0.1;Username=postgres;Password=postgres;Database=$db" "$PWD/sqlserver-$db.log" >/dev/null 2>&1 &
    for _ in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null && break; sleep 0.2; done
  fi
}

with_screen() { if [ -n "${DISPLAY:-}" ]; then "$@"; else xvfb-run -a -s "-screen 0 1280x1024x24" "$@"; fi; }

case "${1:-}" in
  test)
    dotnet build Medical.slnx -nologo -v q ${BuildDir:+-p:BuildDir=$BuildDir}
    start_postgres
    start_database "${TEST_DB:-medical_test}" "${TEST_PORT:-14331}" fresh
    rm -f "${BuildDir:-.}/test-results.xml"
    # The counts come from the runner's results: Mono's WinForms can throw from a finalizer once the runner is done.
    with_screen mono "$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
      "${BuildDir:-tests}/Medical.Tests/bin/Debug/net48/Medical.Tests.dll" -noshadow -noappdomain -xml "${BuildDir:-.}/test-results.xml" "${@:2}" || true
    python3 -c "import sys, xml.etree.ElementTree as E; a=E.parse('${BuildDir:-.}/test-results.xml').getroot().find('assembly'); f=int(a.get('failed'))+int(a.get('errors')); print(f\"{int(a.get('passed'))} passed, {f} failed\"); sys.exit(1 if f else 0)" ;;
  start)
    dotnet build 002_Medical/Medical.csproj -nologo -v q
    start_postgres
    start_database medical 14330
    with_screen mono 002_Medical/bin/Debug/net48/Medical.exe ;;
  *) echo "usage: ./run.sh test | start" >&2; exit 2 ;;
esac
