/*
 * Enumerates two market kinds, Google Play and Amazon Appstore.
 */
using UnityEngine;

public enum UniRateMarketType
{
	GooglePlay,
	AmazonAppstore
}
