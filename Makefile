# Builds the native libraries and both parts, then runs the tests under an X display.
LIBS = $(CURDIR)/stubs/ddraw:$(CURDIR)/stubs/coredll:$(CURDIR)/DirectDrawWrapper/unmanaged
NATIVE = stubs/ddraw/libddraw.so stubs/coredll/libcoredll.so \
	DirectDrawWrapper/unmanaged/libDirectDrawWrapperUnmanaged.so

test: $(NATIVE)
	xvfb-run -a env LD_LIBRARY_PATH=$(LIBS) dotnet test ManagedDirectDraw.slnx

stubs/ddraw/libddraw.so: stubs/ddraw/ddraw.c stubs/ddraw/ddraw.h
	gcc -shared -fPIC -Wall -o $@ $< -lX11

stubs/coredll/libcoredll.so: stubs/coredll/coredll.c
	gcc -shared -fPIC -Wall -o $@ $< -ldl -lX11 -lgdiplus

DirectDrawWrapper/unmanaged/libDirectDrawWrapperUnmanaged.so: \
		DirectDrawWrapper/unmanaged/DirectDrawWrapperUnmanaged.c stubs/ddraw/ddraw.h
	gcc -shared -fPIC -Wall -Istubs/ddraw -o $@ $<
