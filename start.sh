#!/usr/bin/env bash
# Starts the game-server stand-in with its example set, then the game (player/) pointed at it.
# Commands for the game are read from standard input (see README.md). Options after start.sh go to the player;
# GAME_SERVER_REPLIES / GAME_SERVER_TABLES point the stand-in at other reply and table folders.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build Game.sln -nologo -v q -clp:ErrorsOnly >&2
port=${GAME_SERVER_PORT:-8090}
dotnet stubs/GameServer/bin/Debug/net10.0/GameServer.dll --port "$port" \
  --replies "${GAME_SERVER_REPLIES:-stubs/GameServer/example/replies}" \
  --tables "${GAME_SERVER_TABLES:-stubs/GameServer/example/tables}" &
server=$!
trap 'kill $server 2>/dev/null' EXIT
until (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; do sleep 0.2; done
dotnet player/bin/Debug/net10.0/Player.dll --server "127.0.0.1:$port" "$@"
