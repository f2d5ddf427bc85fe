#!/usr/bin/env bash
# Builds if needed, starts the licence stand-in on App.config's RT_Web_Api_Uri port (5080), then RT_WebModule.exe under Mono and Xvfb.
set -e
cd "$(dirname "$0")"
bin=src/bin/Debug/net48
lic=stubs/LicenseServer/bin/Debug/net48/LicenseServer.exe
[ -f $bin/RT_WebModule.exe ] && [ -f $lic ] || dotnet build RT_WebModule.sln
mono $lic --port 5080 & trap "kill $! 2>/dev/null" EXIT
sleep 1
cd $bin && xvfb-run -a -s "-screen 0 1280x900x24" mono RT_WebModule.exe
