#!/bin/bash
# 从干净的检出构建、启动程序并运行测试
set -e
cd "$(dirname "$0")/.."
bash scripts/start.sh
dotnet test tests/tests.csproj
