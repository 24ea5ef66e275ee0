#!/bin/bash
# 安装运行与测试所需的软件包，并还原 NuGet 包
set -e
cd "$(dirname "$0")/.."
export DEBIAN_FRONTEND=noninteractive
if ! command -v fastcgi-mono-server4 >/dev/null || ! command -v mariadbd >/dev/null || ! command -v nginx >/dev/null || ! command -v mcs >/dev/null; then
    apt-get update -qq
    apt-get install -y -qq mono-fastcgi-server4 mono-devel nginx-light mariadb-server mariadb-client >/dev/null
fi
dotnet restore src/web.csproj
dotnet restore tests/tests.csproj
