#!/bin/bash
# Builds the site and the SQL Server stand-in, starts MariaDB, loads the schema, then starts the
# stand-in, fastcgi-mono-server4 and nginx: the site is on http://127.0.0.1:8080/.
#   bash run.sh        serve until stopped (Ctrl+C)
#   bash run.sh test   the same, then run the tests, stop what it started and exit with their status
set -e
cd "$(dirname "$0")"

dotnet build src/FoodOrder.csproj
dotnet build stubs/SqlServer -c Release

service mariadb start
mariadb < db/FoodieDB.sql

wait_for_port() {
    for _ in $(seq 1 60); do
        if (echo > "/dev/tcp/127.0.0.1/$1") 2> /dev/null; then return 0; fi
        sleep 1
    done
    echo "nothing listens on port $1" >&2
    return 1
}

pids=()
stop() {
    kill "${pids[@]}" 2> /dev/null || true
    wait "${pids[@]}" 2> /dev/null || true
}
trap stop EXIT

dotnet stubs/SqlServer/bin/Release/net10.0/SqlServer.dll 1433 &
pids+=($!)
wait_for_port 1433

fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9000 &
pids+=($!)
nginx -c "$PWD/conf/nginx.conf" &
pids+=($!)
wait_for_port 9000
wait_for_port 8080
echo "Site on http://127.0.0.1:8080/"

if [ "$1" = "test" ]; then
    set +e
    dotnet test tests
    exit $?
fi
wait
