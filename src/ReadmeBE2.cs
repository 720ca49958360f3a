/*
 * Asset data: an icon, a title, and sections that each hold a heading, text, link text and url.
 */
using UnityEngine;

public class ReadmeBE2 : ScriptableObject
{
   public Texture2D icon;
   public string title;
   public Section[] sections;
   public bool loadedLayout;

   [System.Serializable]
   public class Section
   {
      public string heading, text, linkText, url;
   }
}
