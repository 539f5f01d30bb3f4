/* Stand-in for the two user32 calls that MainForm makes to let a drag on its background move the
 * borderless window (ReleaseCapture, then SendMessage of a caption press). Mono has no user32, so a
 * click on the background would end the program; found as libuser32.so through LD_LIBRARY_PATH,
 * these do nothing, and the window is not moved. On Windows the real user32 moves it. */
int ReleaseCapture(void)
{
	return 1;
}

int SendMessage(void *window, int message, int wparam, int lparam)
{
	return 0;
}
