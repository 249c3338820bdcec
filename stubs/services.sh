#!/usr/bin/env bash
# Starts what the program talks to, on this machine only (127.0.0.1):
# PostgreSQL (a cluster of the run's own in /tmp/teldevan-pgdata, port 5433), the SQL Server stand-in
# (stubs/SqlServer, TDS on 1433, schema from src/Database/*.sql), the back-office / licence
# stand-in (stubs/BackOffice, port 5080), RabbitMQ (Debian's rabbitmq-server) and CUPS with the
# cups-pdf printer "PDF" as the default printer (each job lands as a PDF in ~/PDF of the user who
# printed, or in /var/spool/cups-pdf/ANONYMOUS for a user the machine does not know).
# TV_SQL_PORT, TV_BO_PORT and TV_PGDB give another checkout ports and a database of its own.
set -euo pipefail
top=$(cd "$(dirname "$0")/.." && pwd)
run="$top/.run"
mkdir -p "$run"
pgbin=/usr/lib/postgresql/15/bin
# under /tmp, so the postgres user reaches it wherever the checkout lies
pgdata=/tmp/teldevan-pgdata
sqlport=${TV_SQL_PORT:-1433}
boport=${TV_BO_PORT:-5080}
pgdb=${TV_PGDB:-teldevan}

if [ ! -f "$pgdata/PG_VERSION" ]; then
  su postgres -c "$pgbin/initdb -D '$pgdata' -A trust -U postgres -E UTF8" > "$run/initdb.log"
fi
if ! "$pgbin/pg_isready" -q -h 127.0.0.1 -p 5433; then
  su postgres -c "$pgbin/pg_ctl -D '$pgdata' -l '$pgdata/pg.log' -w -o \"-p 5433 -k /tmp -c listen_addresses=127.0.0.1\" start" > /dev/null
fi
# CI starts from a fresh database, as the back office's data is reset at every start
if [ "${CI:-}" = true ]; then
  for pid in "$run"/*.pid; do [ -f "$pid" ] && kill "$(cat "$pid")" 2> /dev/null || true; done
  psql -h 127.0.0.1 -p 5433 -U postgres -qc "DROP DATABASE IF EXISTS $pgdb WITH (FORCE)" > /dev/null
fi
psql -h 127.0.0.1 -p 5433 -U postgres -tc "SELECT 1 FROM pg_database WHERE datname='$pgdb'" | grep -q 1 \
  || psql -h 127.0.0.1 -p 5433 -U postgres -c "CREATE DATABASE $pgdb" > /dev/null

if ! pgrep -f "rabbitmq_server\|beam.smp" > /dev/null; then
  (rabbitmq-server > "$run/rabbitmq.log" 2>&1 &)
fi

dotnet build "$top/stubs/SqlServer" -c Release -v q -nologo > "$run/build-sqlserver.log"
dotnet build "$top/stubs/BackOffice" -c Release -v q -nologo > "$run/build-backoffice.log"
# stop only the stand-ins that this checkout started
for pid in "$run"/*.pid; do
  [ -f "$pid" ] && kill "$(cat "$pid")" 2> /dev/null || true
  rm -f "$pid"
done
sleep 1
dotnet "$top/stubs/SqlServer/bin/Release/net10.0/SqlServer.dll" --port "$sqlport" \
  --pg "Host=127.0.0.1;Port=5433;Username=postgres;Database=$pgdb" "$top"/src/Database/*.sql > "$run/sqlserver.log" 2>&1 &
echo $! > "$run/sqlserver.pid"
(cd "$top/stubs/BackOffice" && exec dotnet bin/Release/net10.0/BackOffice.dll --urls "http://127.0.0.1:$boport" --reset > "$run/backoffice.log" 2>&1) &
echo $! > "$run/backoffice.pid"

# printer: CUPS with the cups-pdf virtual printer as the default
if ! lpstat -r 2> /dev/null | grep -q "is running"; then
  cupsd
  for i in $(seq 1 20); do lpstat -r 2> /dev/null | grep -q "is running" && break; sleep 0.5; done
fi
if ! lpstat -p PDF > /dev/null 2>&1; then
  lpadmin -p PDF -E -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd
fi
lpadmin -d PDF

for i in $(seq 1 120); do
  if grep -q "listening" "$run/sqlserver.log" 2>/dev/null && curl -s -o /dev/null "http://127.0.0.1:$boport/CheckOnline/IsOnline" \
     && rabbitmqctl -q await_startup > /dev/null 2>&1; then
    echo "services up"; exit 0
  fi
  sleep 1
done
echo "services did not start; see $run/*.log" >&2
exit 1
