#!/usr/bin/env bash
# Install (if needed), start (if needed) and prepare the local MariaDB database.
# Safe to run many times, from any directory.
set -u

DIR="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
DB=zombiesurvival
DB_USER=survival
DB_PASS=survival
LOG=/tmp/zombiesurvival-mysqld.log

if [ "$(id -u)" -eq 0 ]; then SUDO=""; else SUDO="sudo"; fi

have_server() { command -v mariadbd >/dev/null 2>&1 || command -v mysqld >/dev/null 2>&1 \
    || [ -x /usr/sbin/mariadbd ] || [ -x /usr/sbin/mysqld ]; }
ping_server() { $SUDO mariadb-admin ping >/dev/null 2>&1; }

# 1. Install the server when it is missing.
if ! have_server; then
    echo "Installing mariadb-server..."
    if ! $SUDO env DEBIAN_FRONTEND=noninteractive apt-get install -y mariadb-server >/dev/null; then
        $SUDO apt-get update >/dev/null
        $SUDO env DEBIAN_FRONTEND=noninteractive apt-get install -y mariadb-server >/dev/null || {
            echo "setup: could not install mariadb-server" >&2; exit 1; }
    fi
fi

# 2. Start the server when it does not answer.
if ! ping_server; then
    $SUDO service mariadb start >/dev/null 2>&1 || true
    if ! ping_server; then
        $SUDO mkdir -p /run/mysqld
        $SUDO chown mysql:mysql /run/mysqld
        $SUDO sh -c "nohup mysqld_safe --user=mysql >>'$LOG' 2>&1 &"
    fi
    for _ in $(seq 1 30); do
        ping_server && break
        sleep 1
    done
    if ! ping_server; then
        echo "setup: MariaDB server could not be started (see $LOG)" >&2
        exit 1
    fi
fi

# 3. Database, user and schema.
$SUDO mariadb -uroot <<SQL || { echo "setup: could not create database/user" >&2; exit 1; }
CREATE DATABASE IF NOT EXISTS \`$DB\` CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;
CREATE USER IF NOT EXISTS '$DB_USER'@'localhost' IDENTIFIED BY '$DB_PASS';
ALTER USER '$DB_USER'@'localhost' IDENTIFIED BY '$DB_PASS';
GRANT ALL PRIVILEGES ON \`$DB\`.* TO '$DB_USER'@'localhost';
FLUSH PRIVILEGES;
SQL

$SUDO mariadb -uroot --default-character-set=utf8mb4 "$DB" < "$DIR/schema.sql" \
    || { echo "setup: could not load schema.sql" >&2; exit 1; }

echo "Database '$DB' ready (user $DB_USER on localhost:3306)."
