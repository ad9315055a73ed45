#!/bin/bash
# Baut GalleLin mit seinen Tests und führt sie unter Xvfb aus, gegen eine eigene, frische
# PostgreSQL auf 127.0.0.1:55433 (die Einstellung "Datenbank" in tests/App.config).
set -e
cd "$(dirname "$0")/.."
dotnet build tests/GalleLin.Tests.csproj -nologo -v q -clp:ErrorsOnly
out=$PWD/tests/bin/Debug/net48
# The runner runs in the tests' folder with their settings, so that the program's code finds its
# entry assembly and its "Datenbank" setting as it does when started.
cp ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/* "$out/"
cp "$out/GalleLin.Tests.dll.config" "$out/xunit.console.exe.config"

pg=$(mktemp -d)
als() { if [ "$(id -u)" = 0 ]; then chown -R postgres "$pg"; su postgres -c "$*"; else sh -c "$*"; fi; }
als "initdb -D $pg/data -U postgres -A trust >/dev/null && pg_ctl -D $pg/data -o '-p 55433 -k $pg -c listen_addresses=127.0.0.1' -l $pg/log -w start >/dev/null"
trap 'als "pg_ctl -D $pg/data -m immediate stop >/dev/null"; rm -rf "$pg"' EXIT
createdb -h 127.0.0.1 -p 55433 -U postgres gallelin_test

export XDG_CONFIG_HOME=$pg/einstellungen
cd "$out"
set +e
xvfb-run -a mono xunit.console.exe GalleLin.Tests.dll -noappdomain -xml "$pg/ergebnis.xml" "$@"
rc=$?
python3 - "$pg/ergebnis.xml" <<'PY'
import sys, xml.etree.ElementTree as E
a = E.parse(sys.argv[1]).getroot().find('assembly')
print("%d passed, %d failed" % (int(a.get('passed')), int(a.get('failed')) + int(a.get('errors'))))
PY
exit $rc
