#!/usr/bin/env bash
# Starts the SQL Server stand-in (stubs/SqlServer) and the PostgreSQL it runs on. Run as root; safe to run again.
#   bash stubs/SqlServer/start.sh        -> PostgreSQL up, stand-in listening on 127.0.0.1:<port from settings.conf>
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
root="$(cd "$here/../.." && pwd)"
out="$root/bin/stubs/SqlServer"
conf="$here/settings.conf"
port=$(sed -n 's/^port=//p' "$conf")
pg=$(sed -n 's/^postgres=//p' "$conf")
pguser=$(echo "$pg" | tr ';' '\n' | sed -n 's/^Username=//p')
pgpass=$(echo "$pg" | tr ';' '\n' | sed -n 's/^Password=//p')

# PostgreSQL (Debian's package; installed here only if the machine lacks it): the newest cluster on the machine.
command -v pg_lsclusters >/dev/null || apt-get install -y -qq postgresql >/dev/null
read -r ver cluster _ < <(pg_lsclusters -h | sort -V | tail -1)
pg_ctlcluster "$ver" "$cluster" start >/dev/null 2>&1 || true
until pg_isready -q -h 127.0.0.1; do sleep 0.5; done
# The stand-in's own role: may create databases, logs in with the password from settings.conf.
runuser -u postgres -- psql -q -v ON_ERROR_STOP=1 -v u="$pguser" -v p="$pgpass" <<'SQL'
SELECT format('CREATE ROLE %I LOGIN CREATEDB', :'u') WHERE NOT EXISTS (SELECT 1 FROM pg_roles WHERE rolname = :'u') \gexec
SELECT format('ALTER ROLE %I PASSWORD %L', :'u', :'p') \gexec
SQL

# Already listening: nothing more to do.
if (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; then echo "SQL Server stand-in already on 127.0.0.1:$port"; exit 0; fi

# Build when the program is missing or older than its sources.
if [ ! -f "$out/SqlServerStandIn.dll" ] || [ -n "$(find "$here" -newer "$out/SqlServerStandIn.dll" -name '*.cs' -o -newer "$out/SqlServerStandIn.dll" -name '*.conf' -o -newer "$out/SqlServerStandIn.dll" -name '*.csproj')" ]; then
  dotnet build -nologo -v q "$here/SqlServerStandIn.csproj"
fi
# It runs from a copy, so a later build of the solution never rewrites the files of the running program.
rm -rf "$out.run" && cp -a "$out" "$out.run"
nohup dotnet "$out.run/SqlServerStandIn.dll" "$conf" >>"$out/standin.log" 2>&1 &
for _ in $(seq 1 120); do
  if (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; then echo "SQL Server stand-in on 127.0.0.1:$port (log: $out/standin.log)"; exit 0; fi
  sleep 0.5
done
echo "SQL Server stand-in did not start; see $out/standin.log" >&2
exit 1
