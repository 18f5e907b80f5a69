#!/usr/bin/env bash
# Starts MariaDB for Drarivel on 127.0.0.1:3306 with a fresh data directory, loads db/drarivel.sql
# and creates the user drarivel with the password of the code's connection strings.
# Does nothing when the server already answers.
set -e
here=$(cd "$(dirname "$0")" && pwd)
data=${DRARIVEL_DB_DATA:-/tmp/drarivel-mariadb}
sock=$data/mysqld.sock
if mysqladmin --protocol=tcp -h 127.0.0.1 -P 3306 -u drarivel '-p<password>' ping >/dev/null 2>&1; then
    exit 0
fi
rm -rf "$data"; mkdir -p "$data"; chown mysql:mysql "$data" 2>/dev/null || true
mariadb-install-db --user=mysql --datadir="$data" --auth-root-authentication-method=socket >/dev/null
opts="--user=mysql --datadir=$data --socket=$sock --bind-address=127.0.0.1 --port=3306 --lower-case-table-names=1 --character-set-server=utf8mb4 --collation-server=utf8mb4_general_ci --pid-file=$data/mysqld.pid --log-error=$data/error.log"
nohup mariadbd $opts >/dev/null 2>&1 &
for i in $(seq 1 60); do mysqladmin --socket="$sock" ping >/dev/null 2>&1 && break; sleep 1; done
mysql --socket="$sock" -u root <<SQL
CREATE DATABASE drarivel CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;
CREATE USER 'drarivel'@'%' IDENTIFIED BY '<password>';
CREATE USER 'drarivel'@'localhost' IDENTIFIED BY '<password>';
GRANT ALL PRIVILEGES ON drarivel.* TO 'drarivel'@'%';
GRANT ALL PRIVILEGES ON drarivel.* TO 'drarivel'@'localhost';
SQL
mysql --socket="$sock" -u root --default-character-set=utf8mb4 drarivel < "$here/drarivel.sql"
echo "MariaDB runs on 127.0.0.1:3306 (data $data)"
