#!/usr/bin/env bash
# Brings up a private MariaDB on 127.0.0.1 at the port src/settings.txt names (data under
# /tmp/retailpos-db-PORT) with the terminal's database, loaded fresh from schema and seed; the
# settings file names it as the branch server's database too (a one-terminal branch).
set -e
here=$(cd "$(dirname "$0")/.." && pwd)
port=$(sed -n 's/^port=\([0-9]*\).*/\1/p' "$here/src/settings.txt")
data=/tmp/retailpos-db-$port
sock=$data/mysqld.sock
if ! mariadb-admin --socket=$sock ping >/dev/null 2>&1; then
  rm -rf $data && mkdir -p $data && chown mysql:mysql $data
  mariadb-install-db --user=mysql --datadir=$data/data --auth-root-authentication-method=socket >/dev/null
  mysqld --user=mysql --datadir=$data/data --socket=$sock --port=$port --bind-address=127.0.0.1 \
    --pid-file=$data/mysqld.pid --sql-mode=NO_ENGINE_SUBSTITUTION >$data/mysqld.log 2>&1 &
  for i in $(seq 60); do mariadb-admin --socket=$sock ping >/dev/null 2>&1 && break; sleep 0.5; done
fi
sql="mariadb --socket=$sock -uroot"
$sql -e "CREATE USER IF NOT EXISTS 'pos'@'127.0.0.1' IDENTIFIED BY 'pos'; GRANT ALL ON *.* TO 'pos'@'127.0.0.1';"
for db in retailpos; do
  $sql -e "DROP DATABASE IF EXISTS $db; CREATE DATABASE $db;"
  $sql $db < "$here/src/Database/schema.sql"
  $sql $db < "$here/src/Database/seed.sql"
done
