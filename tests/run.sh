#!/usr/bin/env bash
# 安装缺少的依赖（Debian 的 Mono、mono-service、Xvfb），构建全部项目，在 Mono 与 Xvfb 下运行全部测试。
set -euo pipefail
cd "$(dirname "$0")/.."
if ! command -v mono >/dev/null || ! command -v mono-service >/dev/null || ! command -v xvfb-run >/dev/null; then
  apt-get update
  apt-get install -y mono-complete mono-4.0-service xvfb xauth
fi
dotnet build LED_VALLAVIO.slnx -c Release
cd tests/LED_VALLAVIO.Tests/bin/Release/net48
rc=0
MONO_IOMAP=all xvfb-run -a mono xunit.console.exe LED_VALLAVIO.Tests.dll -noappdomain -parallel none -xml results.xml || rc=$?
passed=$(grep -o 'passed="[0-9]*"' results.xml | head -1 | tr -dc 0-9)
failed=$(grep -o 'failed="[0-9]*"' results.xml | head -1 | tr -dc 0-9)
echo "xunit: ${passed:-0} passed, ${failed:-0} failed"
exit $rc
