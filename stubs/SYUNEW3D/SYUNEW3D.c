/* Stand-in for the SYUNEW3D licence dongle driver: no dongle is ever found, so FindPort always fails. */
int FindPort(int start, char *OutKeyPath)
{
    return -1;
}
