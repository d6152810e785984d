#!/bin/bash
# Stand-in for SQL Server: starts Debian's PostgreSQL on localhost:5432, where the role sa logs in
# without a password on loopback, and creates the database MySchool from
# MySchoolDAL/MySchool.sql when it is absent. Runs as root; safe to run twice.
set -e
cd "$(dirname "$0")/.."
if ! ls /usr/lib/postgresql/*/bin/postgres >/dev/null 2>&1; then
    apt-get update </dev/null
    DEBIAN_FRONTEND=noninteractive apt-get install -y -o Dpkg::Options::=--force-confdef \
        -o Dpkg::Options::=--force-confold postgresql </dev/null
fi
ver=$(ls /usr/lib/postgresql/*/bin/postgres | cut -d/ -f5 | sort -n | tail -1)
pg_lsclusters -h | grep -q "^$ver main" || pg_createcluster --port 5432 "$ver" main
hba=/etc/postgresql/$ver/main/pg_hba.conf
grep -q "^host all sa" "$hba" || sed -i '1i host all sa 127.0.0.1/32 trust\nhost all sa ::1/128 trust' "$hba"
pg_ctlcluster "$ver" main status >/dev/null && pg_ctlcluster "$ver" main reload || pg_ctlcluster "$ver" main start
timeout 60 sh -c 'until pg_isready -h localhost -p 5432 -q; do sleep 1; done'
as_postgres() { su postgres -c "psql -p 5432 -tAc \"$1\""; }
[ "$(as_postgres "select 1 from pg_roles where rolname='sa'")" = 1 ] || as_postgres "create role sa login"
[ "$(as_postgres "select 1 from pg_database where datname='MySchool'")" = 1 ] ||
    as_postgres "create database \\\"MySchool\\\" owner sa encoding 'UTF8' template template0"
sa_psql() { psql -w -h localhost -p 5432 -U sa -d MySchool -q -v ON_ERROR_STOP=1 "$@"; }
[ "$(sa_psql -tAc "select to_regclass('grade') is not null")" = t ] || sa_psql -1 -f MySchoolDAL/MySchool.sql
