RUN = mkdir -p bin && mcs -r:System.Windows.Forms -out:bin/$@.exe src/Main.cs stubs/*.cs $< && mono bin/$@.exe

test: tests/MainTests.cs
	$(RUN)

run: example/Host.cs
	$(RUN)
