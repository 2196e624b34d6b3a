EXAMPLE = example/bin/Debug/net48/Example.exe

unity-player: stubs/unity_player.c
	gcc -o $@ $< $$(pkg-config --cflags --libs mono-2)

example: unity-player
	dotnet build example

test: example
	dotnet test tests

run: example
	./unity-player $(EXAMPLE)

.PHONY: example test run
