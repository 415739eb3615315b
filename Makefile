# make test: builds the programs, the chart library, Shared, the stand-ins in stubs/ and the tests
# into bin/, then runs the tests with the xunit console runner under Mono (needs an X display).
NUGET := $(shell dotnet nuget locals global-packages -l 2>/dev/null | sed 's/^global-packages: //')
RUNNER := $(NUGET)xunit.runner.console/2.9.3/tools/net472

all: build

build: bin/libZCAN4USB.so bin/libuser32.so
	dotnet build tests/Tests.csproj -nologo -v q

bin/libZCAN4USB.so: stubs/native/zcan4usb.c
	mkdir -p bin && gcc -shared -fPIC -O2 -Wall -o $@ $<

bin/libuser32.so: stubs/native/user32.c
	mkdir -p bin && gcc -shared -fPIC -O2 -Wall -o $@ $< -lX11

# The runner is copied into bin/runner, so the programs' Application.StartupPath (Vehicles/, logos/)
# lies inside bin/ during the tests.
test: build
	mkdir -p bin/runner && cp -r $(RUNNER)/. bin/runner/
	cd bin && MONO_IOMAP=all mono runner/xunit.console.exe Tests.dll -noshadow -parallel none

screen: build
	cd bin && MONO_IOMAP=all mono MimerelVSGI.exe

manager: build
	cd bin && MONO_IOMAP=all mono Manager.exe

.PHONY: all build test screen manager
