# Builds the native libraries and both parts, then runs the tests under an X display.
LIBS = $(CURDIR)/stubs/ddraw:$(CURDIR)/stubs/coredll:$(CURDIR)/001_DirectDrawWrapper/unmanaged

test:
	xvfb-run -a env LD_LIBRARY_PATH=$(LIBS) dotnet test ManagedDirectDraw.slnx
