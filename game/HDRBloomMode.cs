/*
 * Bloom HDR setting with three choices: automatic, forced on, or forced off.
 */
using System;

[Serializable]
public enum HDRBloomMode
{
	Auto,
	On,
	Off
}
