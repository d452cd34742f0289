#!/bin/sh
# Builds odbctext.c, the stand-in for the Windows-only ODBC "Microsoft Text Driver (*.txt; *.csv)",
# and registers it with unixODBC under that name (odbcinst.ini). Needs gcc and the Debian packages
# unixodbc-dev and odbcinst.
set -e
cd "$(dirname "$0")"
mkdir -p bin
gcc -shared -fPIC -O2 -o bin/libodbctext.so odbctext.c
odbcinst -i -d -r <<INI
[Microsoft Text Driver (*.txt; *.csv)]
Description=Stand-in from stubs/odbc-text
Driver=$PWD/bin/libodbctext.so
INI
