/*
 * Names the two capture kinds: a thumbnail (0) or a full-size photo (1).
 */
using UnityEngine;  

public enum AN_CameraCaptureType {
    Thumbnail = 0,
    FullSizePhoto = 1
}
