#!/bin/bash
# Sourced by test.sh and start.sh: installs what is missing on a new machine (Debian packages),
# starts PostgreSQL with the role "gastro", CUPS with a PDF printer (it stands in for the printer:
# prints land in ~/PDF) and an Xvfb display.
set -e
potreba=""
for balik in mono-devel libmono-system-windows-forms4.0-cil libmono-system-data4.0-cil \
    libmono-system-configuration4.0-cil xvfb xauth postgresql cups printer-driver-cups-pdf; do
  dpkg -s "$balik" >/dev/null 2>&1 || potreba="$potreba $balik"
done
if [ -n "$potreba" ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $potreba >/dev/null
fi
verze=$(ls /etc/postgresql | sort -n | tail -1)
pg_ctlcluster "$verze" main status >/dev/null 2>&1 || pg_ctlcluster "$verze" main start
psql_postgres() { runuser -u postgres -- psql -v ON_ERROR_STOP=1 -qtAc "$1"; }
[ "$(psql_postgres "SELECT 1 FROM pg_roles WHERE rolname = 'gastro'")" = 1 ] \
  || psql_postgres "CREATE ROLE gastro LOGIN CREATEDB PASSWORD 'gastro'"
lpstat -r 2>/dev/null | grep -q "scheduler is running" || { cupsd; sleep 1; }
lpstat -p PDF >/dev/null 2>&1 || { lpadmin -p PDF -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd -E 2>/dev/null; lpadmin -d PDF; }
export PGPASSWORD=gastro MONO_IOMAP=all
if [ -z "${DISPLAY:-}" ]; then
  export DISPLAY=:77
  pgrep -f "Xvfb :77" >/dev/null || { Xvfb :77 -screen 0 1280x1024x24 >/dev/null 2>&1 & sleep 2; }
fi
