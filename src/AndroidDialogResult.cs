/*
 * Outcomes a dialog can report: yes, no, rated, remind, declined or closed.
 */
using UnityEngine;

public enum AndroidDialogResult {
	YES  				=  0,
	NO   				=  1,
	RATED 				=  2,
	REMIND 				=  3,

	DECLINED 			=  4,
	CLOSED 				=  5
}
