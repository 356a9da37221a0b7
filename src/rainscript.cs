/*
 * Each late update, removes from the legacy emitter every particle whose energy is above
 * burstEnergy, spawning explosionObject at that particle's position when one is set.
 */
using UnityEngine;

[System.Serializable]
public class rainscript : MonoBehaviour
{
	public float burstEnergy = 10.0f;
	public Transform explosionObject;
	
	public virtual void LateUpdate ()
	{
		Particle[] particles = GetComponent<ParticleEmitter>().particles;
		// keeps stores the indices of retained particles, and x counts them and sizes the rebuilt
		// array.
		int[] keeps = new int[particles.Length];
		int x = 0;
		var i = 0;
		while (i < GetComponent<ParticleEmitter>().particleCount) {
			if (particles[i].energy <= burstEnergy) {
				keeps[x++] = i;
			} else {
				particles[i].color = Color.yellow;
				if (explosionObject) {
					Object.Instantiate(explosionObject, particles[i].position, Quaternion.identity);
				}
			}
			i++;
		}
		Particle[] keepers = new Particle[x];
		var j = 0;
		while (j < x) {
			keepers[j] = particles[keeps[j]];
			j++;
		}
		GetComponent<ParticleEmitter>().particles = keepers;
	}
	
	public virtual void Main ()
	{
	}
}
