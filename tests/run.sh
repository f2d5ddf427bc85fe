#!/usr/bin/env bash
# Builds, then runs each test class of tests/RT_WebModule.Tests in a test process of its own: Mono's WinForms posts a
# WindowsFormsSynchronizationContext's messages to the thread that made the first one, and xunit runs later test classes
# on other threads, so forms shown by one class stall the background workers of the next; and the start test's end
# (Application.Exit) ends the message loops of its whole process.
cd "$(dirname "$0")/.."
dotnet build RT_WebModule.sln || exit 1
status=0
for class in $(grep -ho "public class [A-Za-z0-9_]*Tests\b" tests/RT_WebModule.Tests/*.cs | awk '{print $3}'); do
    dotnet test --no-build tests/RT_WebModule.Tests --filter "FullyQualifiedName~RT_WebModule.Tests.$class." || status=1
done
exit $status
