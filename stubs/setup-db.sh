#!/bin/sh
# Makes anew on PostgreSQL the stand-in company database and the add-on database.
set -e
cd "$(dirname "$0")/.."
[ -d /usr/lib/postgresql ] || (apt-get update && apt-get install -y postgresql)
service postgresql status >/dev/null || rm -f /var/run/postgresql/.s.*
service postgresql start
su postgres -c psql <<SQL
DROP DATABASE IF EXISTS "SBODemo_US" WITH (FORCE);
DROP DATABASE IF EXISTS "TORDENIA_SBODemo_US" WITH (FORCE);
DROP ROLE IF EXISTS sbo;
CREATE ROLE sbo LOGIN PASSWORD 'sbo';
CREATE DATABASE "SBODemo_US" OWNER sbo;
CREATE DATABASE "TORDENIA_SBODemo_US" OWNER sbo;
SQL
export PGPASSWORD=sbo
psql -q -h localhost -U sbo -d SBODemo_US -f stubs/company.sql
psql -q -h localhost -U sbo -d TORDENIA_SBODemo_US -f src/Fensanix/Sbo/Logex/Data/Scripts/Tordenia.sql
