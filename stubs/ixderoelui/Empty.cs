// Stand-in for ixderoelui.dll: an empty assembly, there only so that Mono's
// OpenExeConfiguration accepts the ixderoelui.dll.config beside eiutility.dll.
