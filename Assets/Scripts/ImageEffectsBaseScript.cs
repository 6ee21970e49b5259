/*
 * Declares serializable enumerations only, with no behaviour of their own. Unity stores an enum
 * field by its integer value, so renumbering a member changes how already-saved inspector settings
 * load back.
 */
using System;
using UnityEngine;

[System.Serializable]
public enum AAMode {
	FXAA2 = 0,
	FXAA3Console = 1,
	FXAA1PresetA = 2,
	FXAA1PresetB = 3,
	NFAA = 4,
	SSAA = 5,
	DLAA = 6,
}

[System.Serializable]
public enum ColorCorrectionMode {
	Simple = 0,
	Advanced = 1
}

[System.Serializable]
public enum ShaftsScreenBlendMode {
	Screen = 0,
	Add = 1,
}
	
[System.Serializable]
public enum SunShaftsResolution {
	Low = 0,
	Normal = 1,
	High = 2,
}

[System.Serializable]
public enum TweakMode34 {
	Basic = 0,
	Complex = 1,
}

[System.Serializable]
public enum HDRBloomMode {
	Auto = 0,
	On = 1,
	Off = 2,
}

[System.Serializable]
public enum BloomScreenBlendMode { 
	Screen = 0,
	Add = 1,
}

[System.Serializable]
public enum LensflareStyle34 {
	Ghosting = 0,
	Anamorphic = 1,
	Combined = 2,
}

[System.Serializable]
public enum DofResolution {
	/// <summary>
	/// These values start at 2 rather than 0; keep them as they are, because serialized fields hold
	/// the number.
	/// </summary>
	High = 2,
	Medium = 3,
	Low = 4,
}

[System.Serializable]
public enum DofBlurriness {
	Low = 1,
	High = 2,
	VeryHigh = 4,
}

[System.Serializable]
public enum Dof34QualitySetting {
	OnlyBackground = 1,
	BackgroundAndForeground = 2,
}
	
[System.Serializable]
public enum BokehDestination {
	Background = 0x1,
	Foreground = 0x2,
	/// <summary>
	/// 0x3 is 0x1 | 0x2, so this member carries both of the other two bits.
	/// </summary>
	BackgroundAndForeground = 0x3,
}

[System.Serializable]
public enum EdgeDetectMode {
	Thin = 0,
	Thick = 1,
}

[System.Serializable]
public enum MovementTransferOnJump {
		None = 0,
		InitTransfer = 1,
		PermaTransfer = 2,
		PermaLocked = 3,
}
