#!/usr/bin/env bash
# Installs what the programs need (Debian packages), registers the ODBC driver, starts MariaDB with
# the schema loaded, and builds everything. Safe to run again.
set -euo pipefail
cd "$(dirname "$0")"

packages="mono-devel libmono-system-windows-forms4.0-cil libmono-system-data4.0-cil xvfb mariadb-server
  odbc-mariadb unixodbc python3-pyftpdlib gcc openbox"
if ! dpkg -s $packages >/dev/null 2>&1; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y $packages
fi

# The connection string in Banco names this driver; MariaDB Connector/ODBC serves it.
if ! odbcinst -q -d -n "MySQL ODBC 5.1 Driver" >/dev/null 2>&1; then
  printf '[MySQL ODBC 5.1 Driver]\nDriver=%s\n' "$(dpkg -L odbc-mariadb | grep 'libmaodbc\.so$' | head -n 1)" > /tmp/odbc-driver.ini
  odbcinst -i -d -f /tmp/odbc-driver.ini
fi

if ! mysqladmin ping >/dev/null 2>&1 && ! mysqladmin -uroot -pYOUR_PASSWORD ping >/dev/null 2>&1; then
  mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
  (mysqld_safe >/dev/null 2>&1 &)
  for _ in $(seq 60); do
    mysqladmin ping >/dev/null 2>&1 && break
    sleep 1
  done
fi
# Root logs in with the password of Banco's connection string, and by socket as before.
mysql -uroot -e "ALTER USER 'root'@'localhost' IDENTIFIED VIA mysql_native_password USING PASSWORD('YOUR_PASSWORD') OR unix_socket"
mysql -uroot < MelvoRix/mgmcomanda.sql

dotnet build VALRALINComanda.slnx
