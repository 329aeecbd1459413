#!/usr/bin/env bash
# Builds the program, starts PostgreSQL and loads the sample database, then serves both pages on 127.0.0.1
# through mono-fastcgi-server4 behind nginx: `./run.sh` serves until stopped, `./run.sh test` runs the tests.
set -e
cd "$(dirname "$0")"
dotnet build -nologo -v q
service postgresql start
su postgres -c "psql -q -v ON_ERROR_STOP=1" < TestTORNELIO/StrataFrameSample.sql
fastcgi-mono-server4 /applications=/:"$PWD/TestWBBS082009/src/" /socket=tcp:127.0.0.1:9082 &
fastcgi=$!
nginx -p "$PWD/" -e stderr -c TestWBBS082009/nginx.conf &
trap "kill $fastcgi $!" EXIT
for i in $(seq 30); do (: > /dev/tcp/127.0.0.1/9082) 2>/dev/null && break; sleep 1; done
if [ "$1" = test ]; then
	dotnet test --no-build -nologo tests
else
	echo "Serving http://127.0.0.1:8082/TestWBBS082009/_Default.aspx and http://127.0.0.1:8082/WebApplication16/WithRadGrid.aspx until stopped"
	wait
fi
