using System.Collections.Generic;
using UnityEngine;
using System;

public class CardClass
{
    public int CardValue { get; set; }
    public int Suitvalue { get; set; }
    public bool IsAvailable { get; set; }
    public Sprite CardTexture { get; set; }
    public int IsOponentCard { get; set; }

    /// <summary>
    /// Returns a <see cref="System.String"/> that represents the current <see cref="CardClass"/>.
    /// </summary>
    /// <returns>A <see cref="System.String"/> that represents the current <see cref="CardClass"/>.</returns>
    public override string ToString()
    {
        return string.Format("[CardClass: CardValue={0}, Suitvalue={1}, IsAvailable={2}, CardTexture={3}, IsOponentCard={4}]", CardValue, Suitvalue, IsAvailable, CardTexture, IsOponentCard);
    }
}

public class CardListContainer
{
    public List<CardClass> ClubCardList;
}
