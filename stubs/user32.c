/* Stand-in for Windows' user32.dll, built to libuser32.so beside the assemblies so that Mono
   finds it: only MessageBeep, which DeviceControl calls, sounding the terminal bell. */
#include <stdio.h>

int MessageBeep(unsigned int type)
{
	(void)type;
	fputc('\a', stderr);
	fflush(stderr);
	return 1;
}
