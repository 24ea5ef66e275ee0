#!/bin/bash
# 启动程序：MariaDB（载入 db/schema.sql）、SQL Server 替身（stubs/sqlserver）、网站（fastcgi-mono-server4 + nginx）
# 然后打开 http://127.0.0.1:8080/renroren/Login.aspx
set -e
cd "$(dirname "$0")/.."
ROOT=$PWD
RUN=$ROOT/run
DBPORT=${DBPORT:-3307}
mkdir -p $RUN
for f in $RUN/*.pid; do [ -f "$f" ] && { kill $(cat "$f") 2>/dev/null || true; rm -f "$f"; }; done
sleep 1
[ -d $RUN/db ] || mariadb-install-db --no-defaults --user=root --datadir=$RUN/db >/dev/null
setsid mariadbd --no-defaults --user=root --datadir=$RUN/db --socket=$RUN/db.sock --port=$DBPORT --bind-address=127.0.0.1 --skip-name-resolve \
    --sql-mode=MSSQL --character-set-server=utf8mb4 --collation-server=utf8mb4_general_ci \
    --pid-file=$RUN/db.pid --log-error=$RUN/db.err </dev/null >/dev/null 2>&1 &
for i in $(seq 60); do mariadb-admin --no-defaults --socket=$RUN/db.sock -uroot ping >/dev/null 2>&1 && break; sleep 1; done
mariadb --no-defaults --socket=$RUN/db.sock -uroot < db/schema.sql
dotnet build src/web.csproj -v q -nologo
dotnet build stubs/sqlserver -o $RUN/sqlserver -v q -nologo
MARIADB_PORT=$DBPORT setsid dotnet $RUN/sqlserver/sqlserver.dll </dev/null >$RUN/sqlserver.out 2>&1 &
echo $! > $RUN/sqlserver.pid
MONO_IOMAP=all setsid fastcgi-mono-server4 /applications=/:$ROOT/src/ /socket=tcp:127.0.0.1:9000 /logfile=$RUN/fastcgi.log \
    </dev/null >$RUN/fastcgi.out 2>&1 &
echo $! > $RUN/fastcgi.pid
nginx -p $ROOT/ -c conf/nginx.conf
for i in $(seq 120); do curl -sf -o /dev/null http://127.0.0.1:8080/renroren/Login.aspx && break; sleep 1; done
echo "http://127.0.0.1:8080/renroren/Login.aspx"
