#!/bin/bash
# Prepares this machine for SelbeFen: packages, MariaDB with both databases, CUPS PDF queues.
set -e
cd "$(dirname "$0")"
export DEBIAN_FRONTEND=noninteractive

paquetes="mono-devel libgdiplus xvfb mariadb-server cups printer-driver-cups-pdf poppler-utils"
faltan=$(for p in $paquetes; do dpkg-query -W -f='${Status}\n' "$p" 2>/dev/null | grep -q '^install ok installed' || echo "$p"; done)
if [ -n "$faltan" ]; then
    apt-get update -qq
    apt-get install -y -qq $faltan >/dev/null
fi

mariadb -uroot -e 'select 1' >/dev/null 2>&1 || service mariadb start >/dev/null
lpstat -r 2>/dev/null | grep -q 'is running' || service cups start >/dev/null
for i in $(seq 30); do mariadb -uroot -e 'select 1' >/dev/null 2>&1 && lpstat -r 2>/dev/null | grep -q 'is running' && break; sleep 1; done

ppd=$(lpinfo -m 2>/dev/null | awk '/CUPS-PDF_noopt/ {print $1; exit}')
for q in EPSON_TM-T20II EPSON_TM-U220 Reportes; do
    lpstat -p "$q" >/dev/null 2>&1 || salida=$(lpadmin -p "$q" -E -v cups-pdf:/ -m "$ppd" 2>&1) || { echo "$salida" >&2; exit 1; }
done

# Every PDF gets its job number at the end of its name, so two tickets with the same title don't overwrite each other.
if ! grep -q '^Label 2' /etc/cups/cups-pdf.conf; then
    sed -i 's/^#*Label .*/Label 2/' /etc/cups/cups-pdf.conf
fi

mkdir -p /tmp/selbefen/actualizaciones/

mariadb -uroot <<'SQL'
CREATE DATABASE IF NOT EXISTS selbefen;
CREATE DATABASE IF NOT EXISTS selbefen_central;
CREATE USER IF NOT EXISTS selbefen@localhost IDENTIFIED BY 'selbefen';
GRANT ALL ON selbefen.* TO selbefen@localhost;
GRANT ALL ON selbefen_central.* TO selbefen@localhost;
SQL
# The databases are loaded when new, or anew with --recargar (the tests start from the seed).
if [ "$1" = "--recargar" ] || [ -z "$(mariadb -uroot -N -e 'show tables' selbefen)" ]; then
    shopt -s nullglob
    for f in db/*.sql; do mariadb -uroot selbefen < "$f"; done
    for f in stubs/central/*.sql; do mariadb -uroot selbefen_central < "$f"; done
fi
