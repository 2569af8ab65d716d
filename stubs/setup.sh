#!/bin/bash
# Installs Mono and PostgreSQL (the stand-in's database), starts PostgreSQL and sets up the
# database "backend" on localhost with the schema of tb_sys_role_menu. May be run again.
set -e
cd "$(dirname "$0")/.."
if ! dpkg -s mono-complete libmono-oracle4.0-cil postgresql >/dev/null 2>&1; then
	apt-get update
	DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete libmono-oracle4.0-cil postgresql
fi
# A socket lock left by a server that did not stop cleanly blocks the start once its pid is taken again.
pg_lsclusters -h | grep -q online || rm -f /var/run/postgresql/.s.PGSQL.*.lock
service postgresql start
su postgres -c "psql -c \"alter user postgres password 'postgres'\""
if su postgres -c "createdb backend"; then
	su postgres -c "psql -v ON_ERROR_STOP=1 -d backend" < src/tb_sys_role_menu.sql
fi
