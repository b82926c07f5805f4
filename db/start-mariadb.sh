#!/usr/bin/env bash
# Starts MariaDB on 127.0.0.1:3306 with its own data folder (run as root), creates the database
# and user of the default connection settings (garrorix/garrorix) and loads db/schema.sql.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
data=${GARRORIX_DB_DIR:-/tmp/garrorix-mariadb}
sock="$data/mysqld.sock"

if ! mariadb-admin --socket="$sock" -uroot ping >/dev/null 2>&1; then
    if [ ! -d "$data/mysql" ]; then
        mkdir -p "$data"
        mysql_install_db --user=root --datadir="$data" >/dev/null 2>&1
    fi
    mysqld --user=root --datadir="$data" --socket="$sock" --bind-address=127.0.0.1 --port=3306 \
        --pid-file="$data/mysqld.pid" --log-error="$data/error.log" >/dev/null 2>&1 &
    for _ in $(seq 60); do
        mariadb-admin --socket="$sock" -uroot ping >/dev/null 2>&1 && break
        sleep 1
    done
fi

mariadb --socket="$sock" -uroot <<SQL
CREATE DATABASE IF NOT EXISTS garrorix DEFAULT CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'garrorix'@'localhost' IDENTIFIED BY 'garrorix';
CREATE USER IF NOT EXISTS 'garrorix'@'127.0.0.1' IDENTIFIED BY 'garrorix';
GRANT ALL PRIVILEGES ON garrorix.* TO 'garrorix'@'localhost', 'garrorix'@'127.0.0.1';
SQL
mariadb --socket="$sock" -uroot garrorix < "$here/schema.sql"
echo "MariaDB ready on 127.0.0.1:3306 (socket $sock)"
