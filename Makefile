# Builds the native libraries and both parts, then runs the tests under an X display.
LIBS = $(CURDIR)/stubs/ddraw:$(CURDIR)/stubs/coredll:$(CURDIR)/001_DirectDrawWrapper/unmanaged

test: stubs/ddraw/libddraw.so
	xvfb-run -a env LD_LIBRARY_PATH=$(LIBS) dotnet test ManagedDirectDraw.slnx

stubs/ddraw/libddraw.so: stubs/ddraw/ddraw.c stubs/ddraw/ddraw.h
	gcc -shared -fPIC -Wall -o $@ $< -lX11
