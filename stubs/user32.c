/* A plain stand-in for the two calls of Windows' User32.dll that Mono can't serve.
   It holds the clipboard viewer chain's first window; nothing here sends it WM_DRAWCLIPBOARD. */

static void *_Viewer;

void *SetClipboardViewer(void *window)
{
    void *next = _Viewer;
    _Viewer = window;
    return next;
}

int ChangeClipboardChain(void *removed, void *next)
{
    if (_Viewer != removed)
        return 0;
    _Viewer = next;
    return 1;
}
