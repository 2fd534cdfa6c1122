#!/usr/bin/env bash
# Starts the score server stand-in on 127.0.0.1 and the game together; the game reads its commands
# from standard input. Usage: ./run.sh [platform] [WIDTHxHEIGHT] [PlayerPrefs file] < commands
set -e
cd "$(dirname "$0")"
port=${PORT:-8765}
dotnet build Juego.slnx -v q -nologo > /dev/null
dotnet stubs/ScoreServer/bin/Debug/net10.0/ScoreServer.dll "$port" > /dev/null &
server=$!
trap 'kill $server' EXIT
until (exec 3<> "/dev/tcp/127.0.0.1/$port") 2> /dev/null; do kill -0 $server; sleep 0.1; done
dotnet start/bin/Debug/net10.0/Start.dll "${1:-LinuxPlayer}" "${2:-1080x1920}" "http://127.0.0.1:$port/mope/" "${3:-PlayerPrefs.txt}"
